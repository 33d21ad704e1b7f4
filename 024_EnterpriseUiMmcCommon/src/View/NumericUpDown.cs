/*
 * Implements an integer spin control whose value a coercion callback keeps between a minimum and a
 * maximum. The value steps by a fixed change through the Up and Down keys or the increase and
 * decrease commands. Changing either bound re-runs coercion so the value follows the bounds, and a
 * new maximum also refreshes the read-only digit count. Each value change raises a bubbling
 * ValueChanged routed event that carries the old and new values.
 */
namespace Enterprise.Ui.Mmc.Common.View
{
    #region Using

    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    using Enterprise.Ui.Mmc.Common.AttachedBehaviour.AttachedProperties;

    using Guard = Enterprise.Common.Guard;

    #endregion

    /// <summary>
    /// <para>Spin button holding a value within lower and upper bounds</para>
    /// <para>It is most useful in time of day widget</para>
    /// </summary>
    public sealed class NumericUpDown : System.Windows.Controls.Control
    {
        #region Static fields and constants

        private const int DefaultMinValue = 0;

        private const int DefaultValue = 0;

        private const int DefaultMaxValue = 100;

        private const int DefaultChange = 1;

        /// <summary>
        /// The coercer clamps any assigned value: with bounds 0 and 59, setting 75 stores 59 and
        /// setting -4 stores 0. If Minimum exceeds Maximum, the outer Max wins and the value
        /// becomes Minimum.
        /// </summary>
        public static readonly DependencyProperty ValueProperty =
            new DependencyPropertyRegisterer<int, NumericUpDown>("Value") { DefaultValue = DefaultValue, OnValueChanged = (control, oldvalue, newValue) => control.OnValueChanged(oldvalue, newValue), ValueCoercer = (element, newValue) => Math.Max(element.Minimum, Math.Min(element.Maximum, newValue)) }.Register();

        /// <summary>
        /// The default is the digit count of the default maximum 100, which is 3.
        /// </summary>
        public static readonly DependencyPropertyKey MaxDigitsProperty =
            new DependencyPropertyRegisterer<int, NumericUpDown>("MaxDigits") { DefaultValue = GetMaxDigits(DefaultMaxValue) }.RegisterReadOnly();

        public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent(
            "ValueChanged",
            RoutingStrategy.Bubble,
            typeof(RoutedPropertyChangedEventHandler<int>),
            typeof(NumericUpDown));

        /// <summary>
        /// A new minimum coerces Maximum and then Value again, so Value is clamped against the new
        /// lower bound.
        /// </summary>
        public static readonly DependencyProperty MinimumProperty =
            new DependencyPropertyRegisterer<int, NumericUpDown>("Minimum") { DefaultValue = DefaultMinValue, OnValueChanged = (element, _, __) => { element.CoerceValue(MaximumProperty); element.CoerceValue(ValueProperty); } }.Register();

        /// <summary>
        /// A new maximum clamps Value again and recomputes MaxDigits, so a maximum of 12 gives 2
        /// digits.
        /// </summary>
        public static readonly DependencyProperty MaximumProperty =
            new DependencyPropertyRegisterer<int, NumericUpDown>("Maximum") { DefaultValue = DefaultMaxValue, OnValueChanged = (element, _, newValue) => { element.CoerceValue(ValueProperty); element.SetValue(MaxDigitsProperty, GetMaxDigits(newValue)); } }.Register();

        /// <summary>
        /// Only positive step sizes pass the validator, so a zero or negative change is rejected
        /// rather than stored.
        /// </summary>
        public static readonly DependencyProperty ChangeProperty =
            new DependencyPropertyRegisterer<int, NumericUpDown>("Change") { DefaultValue = DefaultChange, ValueValidator = change => change > 0 }.Register();

        public static readonly DependencyProperty SpinningEnabledProperty =
            new DependencyPropertyRegisterer<bool, NumericUpDown>("SpinningEnabled") { DefaultValue = true }.Register();

        private static RoutedCommand _increaseCommand;

        private static RoutedCommand _decreaseCommand;

        #endregion

        #region Constructors and destructors

        static NumericUpDown()
        {
            InitializeCommands();

            Type ownerType = typeof(NumericUpDown);
            // Registered with handledEventsToo set to true, so the focusing handler runs even when
            // a child element has already handled the mouse press.
            EventManager.RegisterClassHandler(ownerType, Mouse.MouseDownEvent, new MouseButtonEventHandler(OnMouseLeftButtonDown), true);
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(ownerType, new FrameworkPropertyMetadata(ownerType));
        }

        public NumericUpDown()
        {
        }

        public NumericUpDown(int minimum, int maximum)
        {
            // Minimum is assigned before Maximum, and each assignment coerces Value against the
            // bounds present at that moment. For (1, 12), the first assignment lifts the default 0
            // to 1 and the second keeps it.
            Guard.CheckTrue(minimum <= maximum, "minimum should not exceed maximum");

            this.Minimum = minimum;
            this.Maximum = maximum;
        }

        #endregion

        #region Public properties

        public int Value
        {
            get { return (int)this.GetValue(ValueProperty); }
            set { this.SetValue(ValueProperty, value); }
        }

        public int MaxDigits
        {
            get { return GetMaxDigits(this.Maximum); }
        }

        public int Minimum
        {
            get { return (int)this.GetValue(MinimumProperty); }
            set { this.SetValue(MinimumProperty, value); }
        }

        public int Maximum
        {
            get { return (int)this.GetValue(MaximumProperty); }
            set { this.SetValue(MaximumProperty, value); }
        }

        public int Change
        {
            get { return (int)this.GetValue(ChangeProperty); }
            set { this.SetValue(ChangeProperty, value); }
        }

        public bool SpinningEnabled
        {
            get { return (bool)this.GetValue(SpinningEnabledProperty); }
            set { this.SetValue(SpinningEnabledProperty, value); }
        }

        #endregion

        #region Events

        public event RoutedPropertyChangedEventHandler<int> ValueChanged
        {
            add { this.AddHandler(ValueChangedEvent, value); }
            remove { this.RemoveHandler(ValueChangedEvent, value); }
        }

        #endregion

        #region Commands

        #region Public methods

        public static RoutedCommand IncreaseCommand
        {
            get { return _increaseCommand; }
            private set { _increaseCommand = value; }
        }

        public static RoutedCommand DecreaseCommand
        {
            get { return _decreaseCommand; }
            private set { _decreaseCommand = value; }
        }

        #endregion

        #endregion

        #region Public methods

        public void EnforceValue()
        {
            // Assigning the current value back goes through SetValue, which re-runs the clamping
            // coercer against the current bounds.
            this.Value = this.Value;
        }

        public void CyclicAdd(int value)
        {
            var delta = this.Maximum - this.Minimum + 1;
            // The remainder keeps the sign of value, so adding one delta is enough to get back
            // above Minimum. With bounds 0 and 59, value 50 plus 15 gives 65, which is stored as
            // 5. Value 3 plus -10 gives -7, which is raised to 53.
            var newValue = this.Value + value % delta;

            if (newValue < this.Minimum)
            {
                newValue += delta;
            }

            // With bounds 1 and 12, value 12 plus 1 gives 13, which is stored as 1 + 12 % 12 = 1.
            this.Value = this.Minimum + ((newValue - this.Minimum) % delta);
        }

        #endregion

        #region Assistant methods

        #region Static methods

        /// <summary>
        /// Handles every mouse button despite its name. When keyboard focus is not already inside
        /// the control, it takes focus and marks the press handled if focusing succeeded, keeping
        /// any earlier handled state.
        /// </summary>
        private static void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs eventArgs)
        {
            var spinner = (NumericUpDown)sender;
            if (!spinner.IsKeyboardFocusWithin)
            {
                eventArgs.Handled = spinner.Focus() || eventArgs.Handled;
            }
        }

        /// <summary>
        /// Class-level bindings apply to every instance: Up runs IncreaseCommand and Down runs
        /// DecreaseCommand, and each is routed to the static handlers below.
        /// </summary>
        private static void InitializeCommands()
        {
            Type ownerType = typeof(NumericUpDown);

            IncreaseCommand = new RoutedCommand("IncreaseCommand", ownerType);
            CommandManager.RegisterClassCommandBinding(ownerType, new CommandBinding(IncreaseCommand, OnIncreaseCommand));
            CommandManager.RegisterClassInputBinding(ownerType, new InputBinding(IncreaseCommand, new KeyGesture(Key.Up)));

            DecreaseCommand = new RoutedCommand("DecreaseCommand", ownerType);
            CommandManager.RegisterClassCommandBinding(ownerType, new CommandBinding(DecreaseCommand, OnDecreaseCommand));
            CommandManager.RegisterClassInputBinding(ownerType, new InputBinding(DecreaseCommand, new KeyGesture(Key.Down)));
        }

        private static void OnIncreaseCommand(object sender, ExecutedRoutedEventArgs unused)
        {
            var spinner = sender as NumericUpDown;
            if (spinner != null)
            {
                spinner.OnIncrease();
            }
        }

        private static void OnDecreaseCommand(object sender, ExecutedRoutedEventArgs unused)
        {
            var spinner = sender as NumericUpDown;
            if (spinner != null)
            {
                spinner.OnDecrease();
            }
        }

        private static int GetMaxDigits(int maxValue)
        {
            // The floor of the base-10 logarithm plus one gives the digit count of a positive
            // maximum: 9 gives 1, 59 gives 2 and 100 gives 3.
            return (int)Math.Log10(maxValue) + 1;
        }

        #endregion

        #region Instance methods

        private void OnIncrease()
        {
            if (this.SpinningEnabled)
            {
                // Unlike CyclicAdd, stepping stops at Maximum, so value 57 with change 5 and
                // maximum 59 becomes 59. Nothing happens while spinning is disabled.
                this.Value = Math.Min(this.Value + this.Change, this.Maximum);
            }
        }

        private void OnDecrease()
        {
            if (this.SpinningEnabled)
            {
                this.Value = Math.Max(this.Value - this.Change, this.Minimum);
            }
        }

        /// <summary>
        /// The Value property-changed callback calls this, and it raises ValueChanged on this
        /// element so the event bubbles up to ancestors.
        /// </summary>
        private void OnValueChanged(int oldValue, int newValue)
        {
            this.OnValueChanged(new RoutedPropertyChangedEventArgs<int>(oldValue, newValue, ValueChangedEvent));
        }

        private void OnValueChanged(RoutedPropertyChangedEventArgs<int> args)
        {
            this.RaiseEvent(args);
        }

        #endregion

        #endregion
    }
}
