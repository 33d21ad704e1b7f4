// Stand-in for Enterprise Library Validation: ValidationResults, the failed checks of a
// validation; valid when there are none.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    public class ValidationResults : IEnumerable<ValidationResult>
    {
        private readonly List<ValidationResult> _results = new List<ValidationResult>();

        public bool IsValid
        {
            get { return _results.Count == 0; }
        }

        public void AddResult(ValidationResult validationResult)
        {
            _results.Add(validationResult);
        }

        public void AddAllResults(IEnumerable<ValidationResult> sourceValidationResults)
        {
            _results.AddRange(sourceValidationResults);
        }

        public IEnumerator<ValidationResult> GetEnumerator()
        {
            return _results.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
