/*
 * Declares the contract between the mail host and the scanner. The host supplies an item with
 * properties looked up by tag, a content stream it can read and rewrite, and the tags that could
 * not be read. In return it gets a ScanningResult carrying a verdict. IAntivirusScanner adds
 * version, vendor name and event logging to processing.
 */
using System;
using System.Collections.Generic;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.ObjectStore;
using InterceptorContext;

namespace Mailbox.Scanner
{
	public enum LogEventType
	{
		ScannerInitialization,
		HandledMessage,
		ExecutionError,
		ScannerTermination,
		MessageWasSkippedBecauseItsPropertiesWereUnavailable
	}


	public enum VsapiScannerVerdict : uint
	{
		NoVirus = 0u,
		VirusPresent = 1u,
		VirusCleaned = 2u,
		DeleteMessage = 3u
	}

	public interface IScannedItemStream
	{
		/// <summary>
		/// Read and Write take an explicit position and report how many bytes were actually moved.
		/// VsapiStoredMessageContent treats zero bytes read as the end of the stream.
		/// </summary>
		void Read(byte[] buffer, uint position, uint byteNumber, out uint bytesRead);
		void Write(byte[] buffer, uint position, uint byteNumber, out uint bytesWritten);
		void New();
	}

	public interface IScannedItemProperties
	{
		object this[PropertyTag propertyTag] { get; set; }
	}

	public interface IScannedItem
	{
		IScannedItemProperties Properties { get; }
		IScannedItemStream Stream { get; }
		ICollection<PropertyTag> ErroneousProperties { get; } 
	}


	public interface IScannedItemProcessor
	{
		ScanningResult Process(IScannedItem item);
	}

	public interface IAntivirusScanner : IScannedItemProcessor, IDisposable
	{
		uint Version { get; }
		string VendorName { get; }

		void LogScanningEvent(LogEventType eventType, string message);
	}

	interface IAntivirusScannerContext : IDisposable
	{
		IMessageHandler MessageHandler { get; }
		IObjectStore ObjectStore { get; }
	}
}
