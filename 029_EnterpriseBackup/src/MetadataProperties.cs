using System;

namespace Enterprise.Backup
{
    /// <summary>
    /// Дополнительные свойства Metadata объекта
    /// </summary>
    public sealed class MetadataProperties
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="storeObjectID">Id объекта в StoreObject</param>
        /// <param name="roundedSize">Округленный размер объекта</param>
        /// <param name="timeAdded">Время добавления объекта</param>
        public MetadataProperties(Guid storeObjectID, ulong roundedSize, DateTime timeAdded)
        {
            // The id is the key the handlers use to open the stored file that belongs to this
            // record.
            StoreObjectId = storeObjectID;
            // A size rounded up to whole filesystem blocks, so it can exceed the real size by up
            // to one block. The purger sums these values.
            RoundedSize = roundedSize;
            // The purger compares this against the current UTC time, so it is expected to be in
            // UTC.
            TimeAdded = timeAdded;
        }

        /// <summary>
        /// Id объекта в StoreObject
        /// </summary>
        public Guid StoreObjectId { get; private set; }

        /// <summary>
        /// Округленный размер. Размер округляется до следующего целого числа,
        /// делящегося на размер блока файловой системы. При округлении возможна 
        /// потенциальная ошибка округления на размер одного блока.
        /// </summary>
        public ulong RoundedSize { get; private set; }

        /// <summary>
        /// Время добавления объекта 
        /// </summary>
        public DateTime TimeAdded { get; private set; }
    }
}
