/*
 * Carries one page of quarantine metadata across the COM boundary as a single XML string. The
 * constructor serializes an array of TypedQuarantineMetadata with a serializer from the supplied
 * provider, and GetTypedQuarantineMetadatas turns the string back into the array. Both directions
 * must use serializers for the same array type, or the text will not round-trip.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Expando;
using Enterprise.Common.XmlSerialization;
using BackupServices.ClientFacade.QuarantineBackupMetadata;

namespace BackupServices.ClientFacade
{
    [Guid("EC0D3146-0A4D-48dd-A717-AF795C706134")]
	[ComVisible(true)]
    [StructLayout(LayoutKind.Sequential)]
	
    public struct BackupDataPage
    {
        /// <summary>
        /// Contains typed quarantine metadata in serialized form.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string ObjectDataXml;

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture,
                @"BackupDataPage(
	ObjectDataXml=
{0})", ObjectDataXml);
        }

        public BackupDataPage(
            IXmlSerializerProvider serializerProvider, 
            TypedQuarantineMetadata[] quarantineMetadataPayloads)
            :this()
        {
            // Runs after this(), so every field is already zero-initialized, as a struct
            // constructor requires.
            ObjectDataXml = serializerProvider.GetXmlSerializer<TypedQuarantineMetadata[]>().
                Serialize(quarantineMetadataPayloads);
        }

        public TypedQuarantineMetadata[] GetTypedQuarantineMetadatas(IXmlSerializerProvider serializerProvider)
        {
            return
                serializerProvider.GetXmlSerializer<TypedQuarantineMetadata[]>().Deserialize(ObjectDataXml);
        }
    }
}
