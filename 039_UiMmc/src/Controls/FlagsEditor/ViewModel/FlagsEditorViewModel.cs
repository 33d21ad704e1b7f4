/*
 * Lets the user choose any combination of values of a flags enum from a checkbox list and reads
 * the combination back as an enum value. Each enum value becomes one checkable item, labelled by
 * the localizer. Ticking or unticking an item sets or clears its bits in a single 64-bit
 * accumulator that all items share. The accumulator starts at zero. GetSelectedFlags converts it
 * back to the enum's underlying type and then to TEnum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Helpers.FlaggedEnum;
using Enterprise.Ui.Mmc.Presentation.ViewModel;
using Ui.Mmc.Nodes.Protection.ViewModel;

namespace Ui.Mmc.Controls.FlagsEditor.ViewModel
{
    public class FlagsEditorViewModel<TEnum> : ViewModelBase where TEnum : struct
    {
        private readonly CheckableItemsListViewModel _checkableItemsListViewModel;
        private readonly IEnumValueLocalizer<TEnum> _enumValueLocalizer;
        /// <summary>
        /// Bitwise OR of the values of the ticked items. Example with values 1, 2 and 4: ticking 1
        /// and 4 gives 5, and unticking 4 gives 5 &amp; ~4 = 1. If two values share bits, unticking
        /// either clears the shared bits even while the other stays ticked. A zero value changes
        /// nothing either way.
        /// </summary>
        private ulong _integralFlags;

        public FlagsEditorViewModel(IEnumValueLocalizer<TEnum> enumValueLocalizer)
        {
            {
                Type enumType = typeof (TEnum);
                // The struct constraint also admits non-enum value types, so the enum requirement
                // is checked here at run time and an ApplicationException is thrown otherwise.
                Guard.CheckTrue<ApplicationException>(enumType.IsEnum,
                                                      () => new ApplicationException("Type parameter for FlagsEditorViewModel must be enum. " + enumType));
            }

            AdvancedGuard.CheckValuesNotNull(new {
                enumValueLocalizer
            });

            _enumValueLocalizer = enumValueLocalizer;

            // One checkable item per value returned by EnumExtensions.GetValues; each item's
            // callback closes over its own enumValue and updates the shared accumulator.
            IEnumerable<CheckableItemViewModel> checkableItemViewModels = EnumExtensions.GetValues<TEnum>()
                                                                                         .Select(enumValue => new CheckableItemViewModel(isChecked =>
                                                                                                                                         {
                                                                                                                                         ulong enumValueAsFlags = ConvertEnumValueToIntegral(enumValue);

                                                                                                                                         if (isChecked)
                                                                                                                                         {
                                                                                                                                         // Include new flags
                                                                                                                                         _integralFlags |= enumValueAsFlags;
                                                                                                                                         }
                                                                                                                                         else
                                                                                                                                         {
                                                                                                                                         // Exclude removed flags
                                                                                                                                         _integralFlags &= ~enumValueAsFlags;
                                                                                                                                         }
                                                                                                                                         },
                                                                                                                                         _enumValueLocalizer.GetLocalizedString(
                                                                                                                                         enumValue), false));

            // The list has an empty title, and group checking is turned on with only two states.
            _checkableItemsListViewModel = new CheckableItemsListViewModel(string.Empty, checkableItemViewModels)
                                           {
                                           GroupCheckEnabled = true,
                                           GroupCheckIsThreeState = false
                                           };
        }

        public CheckableItemsListViewModel CheckableItemsListViewModel
        {
            get
            {
                return _checkableItemsListViewModel;
            }
        }

        public TEnum GetSelectedFlags()
        {
            // Convert.ChangeType narrows the 64-bit accumulator to the underlying type, and the
            // cast unboxes that as TEnum. Example: with an int-based enum and flags 5, ChangeType
            // yields a boxed Int32 5, which unboxes to the enum value 5.
            return (TEnum)Convert.ChangeType(_integralFlags, Enum.GetUnderlyingType(typeof (TEnum)));
        }

        private static ulong ConvertEnumValueToIntegral(TEnum enumValue)
        {
            // The value is boxed and converted through IConvertible; a negative underlying value,
            // which a signed enum can have, makes Convert.ToUInt64 throw OverflowException.
            return Convert.ToUInt64(enumValue);
        }
    }
}
