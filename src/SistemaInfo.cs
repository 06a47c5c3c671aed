/*
 * Serializable pairing of a VktmInfo with the bindable list of ColonnaSistemaInfo entries; both
 * are stored as given, without copying.
 */
using System;
using System.ComponentModel;

namespace WheelingSystemsChecker
{
    [Serializable]
    public class SistemaInfo
    {
        public VktmInfo Vktm { get; set; }

        public BindingList<ColonnaSistemaInfo> ColonneSistema { get; set; }

        public SistemaInfo(VktmInfo vktm, BindingList<ColonnaSistemaInfo> colonneSistema)
        {
            Vktm = vktm;
            ColonneSistema = colonneSistema;
        }
    }
}
