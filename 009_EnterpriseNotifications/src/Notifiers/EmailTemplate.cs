/*
 * Holds the subject and body template texts for an email. Both must be non-empty at construction
 * and on every later assignment. TemplatedEmailFactory expands them separately for each message.
 */
using Enterprise.Common;

namespace Enterprise.Notifications.Notifiers
{
	public sealed class EmailTemplate
	{
		private string _bodyTemplate;
		private string _subjectTemplate;

		public EmailTemplate(string subjectTemplate, string bodyTemplate)
		{
			Guard.CheckNotEmpty(subjectTemplate, "subjectTemplate");
			Guard.CheckNotEmpty(bodyTemplate, "bodyTemplate");

			_subjectTemplate = subjectTemplate;
			_bodyTemplate = bodyTemplate;
		}

		public string SubjectTemplate
		{
			get { return _subjectTemplate; }
			set
			{
				Guard.CheckNotEmpty(value, "SubjectTemplate");

				_subjectTemplate = value;
			}
		}

		public string BodyTemplate
		{
			get { return _bodyTemplate; }
			set
			{
				Guard.CheckNotEmpty(value, "BodyTemplate");

				_bodyTemplate = value;
			}
		}
	}
}
