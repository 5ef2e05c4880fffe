using System;

namespace Quanelin.Serialization
{
    /// <summary>
    /// Names the key under which a data contract is kept in a <see cref="DataContractsStorage"/>.
    /// Two contract types may share one identifier; the type passed to Get then decides which shape
    /// the stored entry is read as.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = false, Inherited = false)]
    public sealed class DataContractIdentifierAttribute : Attribute
    {
        public DataContractIdentifierAttribute(string identifier)
        {
            Identifier = identifier;
        }

        /// <summary>
        /// The storage key of the contract.
        /// </summary>
        public string Identifier { get; private set; }

        /// <summary>
        /// The identifier of a contract type. A type without the attribute cannot be stored.
        /// </summary>
        public static string Get(Type type)
        {
            var attribute = (DataContractIdentifierAttribute)GetCustomAttribute(type, typeof(DataContractIdentifierAttribute), false);
            if (attribute == null)
                throw new InvalidOperationException(string.Format("{0} has no DataContractIdentifier attribute.", type.FullName));
            return attribute.Identifier;
        }
    }
}
