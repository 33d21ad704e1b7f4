namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    using System;

    /// <summary>
    /// Represents <see cref="RangedValueViewModel&lt;T&gt;"/> with <typeparamref name="T"/> of <see cref="int"/>.
    /// </summary>
    public abstract class RangedIntValueViewModel : RangedValueViewModel<int>
    {
        /// <summary>
        /// Coerces the value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public override int CoerceValue(int value)
        {
            // Minimum is applied last, so it wins if Minimum is greater than Maximum. With a range
            // of 1 to 10, an input of 15 gives 10 and an input of -3 gives 1.
            return Math.Max(this.Minimum, Math.Min(this.Maximum, value));
        }

        /// <summary>
        /// Determines whether the specified x is equal.
        /// </summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        public override bool AreEqual(int x, int y)
        {
            return x == y;
        }
    }
}
