using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

namespace WheelingSystemsChecker
{
    /// <summary>
    /// Lets a system file bring back a system and nothing else: its own types, the lists that hold its
    /// blocks and Guid. The block change handler that a saved list leaves in the file is read as a handler
    /// that does nothing; any other type stops the load.
    /// </summary>
    public class SistemaBinder : SerializationBinder
    {
        private static readonly Type[] allowedTypes = { typeof(SistemaInfo), typeof(VktmInfo), typeof(ColonnaSistemaInfo), typeof(ColonnaSistemaInfo[]),
            typeof(BindingList<ColonnaSistemaInfo>), typeof(List<ColonnaSistemaInfo>), typeof(Guid) };

        private static readonly string[] handlerTypes = { "System.DelegateSerializationHolder", "System.DelegateSerializationHolder+DelegateEntry",
            "System.Reflection.MemberInfoSerializationHolder" };

        public override Type BindToType(string assemblyName, string typeName)
        {
            if (handlerTypes.Contains(typeName))
                return typeof(NoHandler);
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (!allowedTypes.Contains(type))
                throw new SerializationException(typeName + " does not belong in a system file.");
            return type;
        }

        [Serializable]
        private class NoHandler : ISerializable, IObjectReference
        {
            private NoHandler(SerializationInfo info, StreamingContext context)
            { }

            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {
                throw new NotSupportedException();
            }

            public object GetRealObject(StreamingContext context)
            {
                return new PropertyChangedEventHandler(Ignore);
            }

            private static void Ignore(object sender, PropertyChangedEventArgs e)
            { }
        }
    }
}
