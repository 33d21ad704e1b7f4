/*
 * Describes one filter condition on a backup property and is passed to COM clients as a sequential
 * struct whose fields are marshaled as BSTRs, VARIANTs and VARIANT_BOOLs. ConditionType decides
 * which group of fields matters: ExactValue and Equality for single-value and text-search
 * conditions, the Min/Max pair with their exclusion flags for intervals, and ListedValues for
 * enumerations. ToString renders only the group that applies into a readable expression and
 * ignores the others.
 */
#region Using directives

using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Expando;

#endregion

namespace BackupServices.ClientFacade
{
    [Guid("41F05C7B-BD5D-49ad-9E03-C3F214A4E045")]
	[ComVisible(true)]
    [StructLayout(LayoutKind.Sequential)]
	
    public struct BackupPropertyCondition
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string PropertyName;
        public BackupPropertyConditionType ConditionType;

        #region SingleValueCondition/TextSearchCondition 

        [MarshalAs(UnmanagedType.Struct)]
        public Object ExactValue;
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool Equality;

        #endregion

        #region IntervalCondition

        /// <summary>
        /// When true the interval is negated, rendered as "not (...)". An EnumeratingCondition
        /// with it set matches the values other than the listed ones.
        /// </summary>
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool ExcludeInterval;

        [MarshalAs(UnmanagedType.Struct)]
        public Object MinValue;
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool ExcludeMinValue;

        [MarshalAs(UnmanagedType.Struct)]
        public Object MaxValue;
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool ExcludeMaxValue;

        #endregion

        #region EnumerationCondition

        public int[] ListedValues;

        #endregion

        public override string ToString()
        {
            string detail;
            switch (ConditionType)
            {
                case BackupPropertyConditionType.SingleValueCondition:
                case BackupPropertyConditionType.TextSearchCondition:
                    // A null ExactValue is shown as #NULL#, so a condition with Equality false
                    // gives Subject!=#NULL#.
                    detail = String.Concat(PropertyName, Equality ? "==" : "!=", ExactValue ?? "#NULL#");
                    break;


                case BackupPropertyConditionType.IntervalCondition:
                    var line = new System.Text.StringBuilder();
                    // Example: MinValue 10 inclusive, MaxValue 20 exclusive and ExcludeInterval
                    // set give not (10 <= Size < 20).
                    if (ExcludeInterval)
                        line.Append("not (");
                    
                    // A null bound is left out, so an open interval renders one side only, such as
                    // Size <= 20.
                    if (MinValue != null)
                        line.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "{0} {1} ",
                                          MinValue, ExcludeMinValue ? "<" : "<=");
                    
                    line.Append(PropertyName);
                    
                    if (MaxValue != null)
                        line.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, " {0} {1}",
                                          ExcludeMaxValue ? "<" : "<=", MaxValue);
                    
                    if (ExcludeInterval)
                        line.Append(")");

                    detail = line.ToString();
                    break;


                case BackupPropertyConditionType.EnumeratingCondition:
                    // A null ListedValues renders as an empty set, such as Type in {}.
                    detail = PropertyName + " in {"
                             + string.Join(",", (ListedValues ?? Enumerable.Empty<int>()).
                                 Select((item) => item.ToString()))
                             + "}";
                    break;


                default:
                    // Any other type, such as MultiColumnEnumToken, shows only its name; an
                    // undefined numeric value gets null from Enum.GetName and so an empty detail.
                    detail = Enum.GetName(typeof (BackupPropertyConditionType), ConditionType);
                    break;
            }

            return string.Format(System.Globalization.CultureInfo.InvariantCulture,
                @"BackupPropertyCondition({0})", detail);
        }
    }
}
