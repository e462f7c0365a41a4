/*
 * Describes one payout table entry: a model number, a description, a place and horse count, then
 * thirty money amounts, thirty percentages and a guaranteed amount. The class only carries data.
 * There is no indexer like Go's judge lookup, so reading a place's share means naming the numbered
 * property.
 */
namespace ObtaZo.Models
{
    using System;
    
    /// <summary>
    /// A payout model: the money and percentage paid to each place.
    /// </summary>
    public partial class Paymodel
    {
        public int PKID { get; set; }
        public Nullable<int> PayModel1 { get; set; }
        public string Descr { get; set; }
        /// <summary>
        /// Place and NumHorses are nullable shorts. Null is distinct from zero, so readers must
        /// choose how to treat an entry with either one missing.
        /// </summary>
        public Nullable<short> Place { get; set; }
        public Nullable<short> NumHorses { get; set; }
        /// <summary>
        /// Amounts are decimal, so sums of the thirty slots stay exact in base ten. A null slot is
        /// not zero: adding it with + yields null under lifted nullable arithmetic, so summing
        /// needs GetValueOrDefault or a null check.
        /// </summary>
        public Nullable<decimal> MONEY1 { get; set; }
        public Nullable<decimal> MONEY2 { get; set; }
        public Nullable<decimal> MONEY3 { get; set; }
        public Nullable<decimal> MONEY4 { get; set; }
        public Nullable<decimal> MONEY5 { get; set; }
        public Nullable<decimal> MONEY6 { get; set; }
        public Nullable<decimal> MONEY7 { get; set; }
        public Nullable<decimal> MONEY8 { get; set; }
        public Nullable<decimal> MONEY9 { get; set; }
        public Nullable<decimal> MONEY10 { get; set; }
        public Nullable<decimal> MONEY11 { get; set; }
        public Nullable<decimal> MONEY12 { get; set; }
        public Nullable<decimal> MONEY13 { get; set; }
        public Nullable<decimal> MONEY14 { get; set; }
        public Nullable<decimal> MONEY15 { get; set; }
        public Nullable<decimal> MONEY16 { get; set; }
        public Nullable<decimal> MONEY17 { get; set; }
        public Nullable<decimal> MONEY18 { get; set; }
        public Nullable<decimal> MONEY19 { get; set; }
        public Nullable<decimal> MONEY20 { get; set; }
        public Nullable<decimal> MONEY21 { get; set; }
        public Nullable<decimal> MONEY22 { get; set; }
        public Nullable<decimal> MONEY23 { get; set; }
        public Nullable<decimal> MONEY24 { get; set; }
        public Nullable<decimal> MONEY25 { get; set; }
        public Nullable<decimal> MONEY26 { get; set; }
        public Nullable<decimal> MONEY27 { get; set; }
        public Nullable<decimal> MONEY28 { get; set; }
        public Nullable<decimal> MONEY29 { get; set; }
        public Nullable<decimal> MONEY30 { get; set; }
        /// <summary>
        /// Percentages are float, unlike the decimal amounts. Multiplying one by an amount needs an
        /// explicit conversion, since C# has no implicit float-to-decimal conversion, and float
        /// brings binary rounding: 0.1 is not stored exactly.
        /// </summary>
        public Nullable<float> PCT1 { get; set; }
        public Nullable<float> PCT2 { get; set; }
        public Nullable<float> PCT3 { get; set; }
        public Nullable<float> PCT4 { get; set; }
        public Nullable<float> PCT5 { get; set; }
        public Nullable<float> PCT6 { get; set; }
        public Nullable<float> PCT7 { get; set; }
        public Nullable<float> PCT8 { get; set; }
        public Nullable<float> PCT9 { get; set; }
        public Nullable<float> PCT10 { get; set; }
        public Nullable<float> PCT11 { get; set; }
        public Nullable<float> PCT12 { get; set; }
        public Nullable<float> PCT13 { get; set; }
        public Nullable<float> PCT14 { get; set; }
        public Nullable<float> PCT15 { get; set; }
        public Nullable<float> PCT16 { get; set; }
        public Nullable<float> PCT17 { get; set; }
        public Nullable<float> PCT18 { get; set; }
        public Nullable<float> PCT19 { get; set; }
        public Nullable<float> PCT20 { get; set; }
        public Nullable<float> PCT21 { get; set; }
        public Nullable<float> PCT22 { get; set; }
        public Nullable<float> PCT23 { get; set; }
        public Nullable<float> PCT24 { get; set; }
        public Nullable<float> PCT25 { get; set; }
        public Nullable<float> PCT26 { get; set; }
        public Nullable<float> PCT27 { get; set; }
        public Nullable<float> PCT28 { get; set; }
        public Nullable<float> PCT29 { get; set; }
        public Nullable<float> PCT30 { get; set; }
        /// <summary>
        /// GuarMoney is decimal like the MONEY slots and, like them, is null when unset rather than
        /// zero.
        /// </summary>
        public Nullable<decimal> GuarMoney { get; set; }
    }
}
