namespace CustomEnums
{
	/// <summary>
	/// What the File menu goes on with once the system has been saved.
	/// </summary>
	public enum AzioneMenuFileEnum
	{
		NonDefinita,
		NuovoSistema,
		ApriSistema,
		ChiudiProgramma
	}

	/// <summary>
	/// Sort orders of the system blocks; the part after '_' is what the drop-down shows.
	/// </summary>
	public enum TipoOrdinamentoEnum
	{
		Ord_abc,
		Ord_zyx,
		Ord_123,
		Ord_321
	}
}
