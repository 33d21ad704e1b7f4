/*
 * Shared helpers for the AD exclusion list. A delegate type matches dictionary-style TryGetValue,
 * so a picker's attribute map can be passed in directly. Attributes can be read as strings, and
 * exclusion text is trimmed the same way everywhere it is compared or stored.
 */
using System;
using System.DirectoryServices;
using Common.ActiveDirectoryProviders;
using Configuration.SecurityForExchange.ScanExcludedItem;
using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Common.Threading;

namespace Ui.Mmc.Controls.AdObjectsEditableList
{
  public static class ScanExcludedUserUtils
  {
    public delegate bool TryGetActiveDirectoryAttributeDelegate(string attributeName, out object attributeValue);

    #region Public methods

    public static string GetAttributeValueStringOrEmpty(TryGetActiveDirectoryAttributeDelegate attributeGetter, string attributeName)
    {
      object attributeValue;
      // A missing attribute and a null attribute value both give an empty string.
      if (!attributeGetter(attributeName, out attributeValue))
        return string.Empty;

      return attributeValue != null ? attributeValue.ToString() : string.Empty;
    }

    public static string TrimRawExcludedValue(this string rawValue)
    {
      // Only spaces and tabs are stripped, not newlines. Both sides of the duplicate test and the
      // committed value use this same trim.
      return rawValue.Trim(' ', '\t');
    }
    #endregion
  }
}
