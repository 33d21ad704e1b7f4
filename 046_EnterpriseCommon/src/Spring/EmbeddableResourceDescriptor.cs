/*
 * Splits a resource reference of the form "resource, assembly" into its two trimmed parts, and
 * rejects input that contains no comma.
 */
using System;
using System.Linq;

namespace Enterprise.Common.Spring
{
    public class EmbeddableResourceDescriptor
    {
        public EmbeddableResourceDescriptor(string resourceNameWithoutProtocol)
        {
            Guard.CheckNotEmpty(resourceNameWithoutProtocol, "resourceNameWithoutProtocol");

            // Splitting with a count of 2 cuts only at the first comma. So "Res.xml, My.Asm,
            // Version=1.0" gives the resource "Res.xml" and the assembly "My.Asm, Version=1.0",
            // keeping a full assembly name intact.
            var resourceNames = resourceNameWithoutProtocol.Split(new[] { ',' }, 2).Select(resource => resource.Trim());
            // The lazy query is evaluated again by Count, First and Last. The count is 2 exactly
            // when the input contains a comma.
            var isValidResourceName = resourceNames.Count() == 2;

            Guard.CheckTrue(isValidResourceName, string.Format("Invalid resource name: {0} Resource name must contain assembly name in format: '<container name>, <assembly name>'.", resourceNameWithoutProtocol));
            ResourceName = resourceNames.First();
            AssemblyName = resourceNames.Last();
        }

        public string ResourceName { get; private set; }
        public string AssemblyName { get; private set; }
    }
}
