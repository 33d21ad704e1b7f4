/*
 * A processor that never looks at the message: Preprocess always asks for full processing, and
 * Process always reports failure without a content update. Both return FallbackObjectAction with
 * an empty property set.
 */
using System;

namespace InterceptorContext
{
	public class EmergencyMessageProcessor : IMessageProcessor
	{
		public ProcessResult Process(MessageContext context)
		{
			return new ProcessResult
			{
				UpdateContent = false,
				Failed = true,
				ResultCore = FallbackResult
			};
		}

		public PreprocessResult Preprocess(MessagePropertySet messageProperties)
		{
			return new PreprocessResult
			{
				IsProcessNeeded = true,
				ResultCore = FallbackResult
			};
		}

		public FilterAction FallbackObjectAction { get; set; }

		protected ResultCore FallbackResult
		{
			get
			{
				return new ResultCore
				{
					Action = FallbackObjectAction,
					ModifiedProperties = MessagePropertySet.EmptySet
				};
			}
		}
	}
}
