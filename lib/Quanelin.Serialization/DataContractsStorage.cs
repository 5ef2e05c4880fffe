using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Quanelin.Serialization
{
    /// <summary>
    /// A bag of data contracts of different types, itself a data contract so that it can be saved
    /// whole or nested in another contract (CustomData). Each contract is kept as its serialized
    /// text under the identifier of its <see cref="DataContractIdentifierAttribute"/>; one entry
    /// per identifier.
    /// </summary>
    [DataContract]
    public class DataContractsStorage
    {
        [DataMember(Order = 0)]
        Dictionary<string, string> Items;

        public DataContractsStorage()
        {
            Initialize();
        }

        void Initialize()
        {
            this.Items = new Dictionary<string, string>();
        }

        [OnDeserializing()]
        private void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }

        /// <summary>
        /// Stores a copy of the contract, replacing the entry with the same identifier.
        /// </summary>
        public void Add<T>(T contract) where T : class
        {
            Items[DataContractIdentifierAttribute.Get(typeof(T))] = Serializer.Serialize(contract);
        }

        /// <summary>
        /// Reads the entry of T's identifier as a T; null when the storage holds no such entry.
        /// </summary>
        public T Get<T>() where T : class
        {
            string data;
            if (Items == null || !Items.TryGetValue(DataContractIdentifierAttribute.Get(typeof(T)), out data))
                return null;
            return Serializer.Deserialize<T>(data);
        }
    }
}
