using System;
using System.Configuration;
using Enterprise;
using Enterprise.Configuration;
using Enterprise.Configuration.CodeGenerationHelpers;
using Enterprise.Configuration.Formatters;
using Enterprise.Configuration.Serialization;
using Enterprise.Configuration.Subsets;
using Enterprise.Configuration.Validation;
using System.Xml.Serialization;

namespace Configuration.SecurityForExchange.Antispam.Engine
{
	/// <summary>
	/// The configuration settings for a subset.
	/// </summary>
	[Enterprise.Configuration.Storage.FileStoredAttribute()]
	[Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
	public class CytazoClientSettingsSubset : ICytazoClientSettingsSubset
	{
		/// <summary>
		/// Every setter below stores the value, notifies the owner if a callback is set, then
		/// validates the property, in that order.
		/// </summary>
		private global::System.Action SubsetAction = null;
		/// <summary>
		/// The defaults come from the attributes and not from the field initializers, so a new
		/// instance holds zeros until defaults are applied.
		/// </summary>
		private uint sendTimeOut;
		private uint waitTimeOut;
		private uint maxBatchSize;
		private uint maxBatchSizeUdp;
		private string productHotfix;
		private uint prePingUdpConnectTimeoutMs;
		private uint prePingTcpConnectTimeoutMs;
		private uint prePingTimeoutMs;
		private uint startPingDelaySec;
		private uint maxFailedPingRetryPeriodSec;
		private uint successPingRetryPeriodSec;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CytazoClientSettingsSubset" /> class.
		/// </summary>
		public CytazoClientSettingsSubset()
		{
		}
		
		/// <summary>
		/// Gets or sets the SendTimeout in sec.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values = new object[] { 2u })]
		public virtual uint SendTimeOut
		{
			get { return sendTimeOut; }
			set
			{
				// The default is 2, in seconds. No range validator is declared, so zero is
				// accepted here.
				sendTimeOut = value;
				if (SubsetAction != null) SubsetAction();
				
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "SendTimeOut");
			}
		}

		/// <summary>
		/// Gets or sets the WaitTimeout in sec.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values = new object[] { 10u })]
		public virtual uint WaitTimeOut
		{
			get { return waitTimeOut; }
			set
			{
				// The default is 10, in seconds, which gives five times the send timeout.
				waitTimeOut = value;
				if (SubsetAction != null) SubsetAction();
				
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "WaitTimeOut");
			}
		}

		/// <summary>
		/// Gets or sets the Max Batch Size for TCP detections.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values = new object[] { 65536u })]
		public virtual uint MaxBatchSize
		{
			get { return maxBatchSize; }
			set
			{
				// The default is 65536 for TCP, which is 64 times the UDP default of 1024.
				maxBatchSize = value;
				if (SubsetAction != null) SubsetAction();
				
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "MaxBatchSize");
			}
		}

		/// <summary>
		/// Gets or sets the Max Batch Size for UDP detections.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values = new object[] { 1024u })]
		public virtual uint MaxBatchSizeUdp
		{
			get { return maxBatchSizeUdp; }
			set
			{
				maxBatchSizeUdp = value;
				if (SubsetAction != null) SubsetAction();
				
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "MaxBatchSizeUdp");
			}
		}

		/// <summary>
		/// Gets or sets the product hotfix.
		/// </summary>
		public virtual string ProductHotfix
		{
			get { return productHotfix; }
			set
			{
				// No default is declared, so this stays null until it is set.
				productHotfix = value;
				if (SubsetAction != null) SubsetAction();
				
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ProductHotfix");
			}
		}

		/// <summary>
		/// Gets or sets the udp connection timeout in ms before start main ping thread.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values = new object[] { 300u })]
		public virtual uint PrePingUdpConnectTimeoutMs
		{
			get { return prePingUdpConnectTimeoutMs; }
			set
			{
				// The default is 300 ms for UDP, against 1000 ms for TCP.
				prePingUdpConnectTimeoutMs = value;
				if (SubsetAction != null) SubsetAction();
				
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "PrePingUdpConnectTimeoutMs");
			}
		}

		/// <summary>
		/// Gets or sets the tcp connection timeout in ms before start main ping thread.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values = new object[] { 1000u })]
		public virtual uint PrePingTcpConnectTimeoutMs
		{
			get { return prePingTcpConnectTimeoutMs; }
			set
			{
				prePingTcpConnectTimeoutMs = value;
				if (SubsetAction != null) SubsetAction();
				
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "PrePingTcpConnectTimeoutMs");
			}
		}

		/// <summary>
		/// Gets or sets the ping timeout in ms before start main ping thread.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values = new object[] { 1000u })]
		public virtual uint PrePingTimeoutMs
		{
			get { return prePingTimeoutMs; }
			set
			{
				prePingTimeoutMs = value;
				if (SubsetAction != null) SubsetAction();
				
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "PrePingTimeoutMs");
			}
		}

		/// <summary>
		/// Gets or sets the delay of start ping thread.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values = new object[] { 10u })]
		public virtual uint StartPingDelaySec
		{
			get { return startPingDelaySec; }
			set
			{
				// The default is 10 seconds. No range validator is declared, so values are not
				// bounded here.
				startPingDelaySec = value;
				if (SubsetAction != null) SubsetAction();
				
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "StartPingDelaySec");
			}
		}

		/// <summary>
		/// Gets or sets the maximum period between ping retries after a failed ping.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values = new object[] { 300u })]
		public virtual uint MaxFailedPingRetryPeriodSec
		{
			get { return maxFailedPingRetryPeriodSec; }
			set
			{
				// The default is 300 seconds, which is 5 minutes.
				maxFailedPingRetryPeriodSec = value;
				if (SubsetAction != null) SubsetAction();
				
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "MaxFailedPingRetryPeriodSec");
			}
		}

		/// <summary>
		/// Gets or sets the period between retries when ping is ok.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values = new object[] { 1800u })]
		public virtual uint SuccessPingRetryPeriodSec
		{
			get { return successPingRetryPeriodSec; }
			set
			{
				// The default is 1800 seconds, which is 30 minutes and 6 times the failed-ping
				// period.
				successPingRetryPeriodSec = value;
				if (SubsetAction != null) SubsetAction();
				
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "SuccessPingRetryPeriodSec");
			}
		}
	}
}
