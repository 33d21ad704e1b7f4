/*
 * Base for behaviours attached through a WPF dependency property. PropertyChangedHandler, used as
 * the property's change callback, detaches when the old value is non-null and attaches when the
 * new value is non-null, so replacing one value with another does both.
 */
using System;
using System.Windows;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Presentation.AttachedBehaviour
{

    public abstract class AttachedBehaviour
    {
        private DependencyProperty _property;

        protected DependencyProperty Property
        {
            get { return Guard.GetNotNull(_property, () => new InvalidOperationException("_property is not set")); }
        }

        protected abstract void AttachBehaviour(DependencyObject sender);
        protected abstract void DetachBehaviour(DependencyObject sender);

        public void PropertyChangedHandler(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            // The first change notification records which property this instance serves; Property
            // throws until then.
            if(_property == null)
            {
                _property = args.Property;
            }

            if(args.OldValue != null)
            {
                DetachBehaviour(sender);
            }

            if(args.NewValue != null)
            {
                AttachBehaviour(sender);
            }
        }
    }
}
