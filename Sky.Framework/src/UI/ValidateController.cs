/*
 * Contract for input controls that validate themselves, plus the enums it uses. A control gives
 * its text through GetValue, takes values through SetValue, and holds validation settings and an
 * ErrorType ValidateResult beside OnValidate.
 */
using System;
using System.Windows.Forms;

namespace Sky.Framework.UI
{
    #region Interfaces and Enums

    public interface IMyInputControl
    {
        string GetValue();

        ImeMode ImeMode { get; set; }
        InputDataType InputDataType { get; set; }
        LetterTransType LetterTransType { get; set; }

        /// <summary>
        /// The validation settings are NotNull, an expected InputDataType, and an expression with
        /// its remark and message.
        /// </summary>
        bool NotNull { get; set; }
        void OnValidate();
        void SetValue(Object value);
        string ValidateExpression { get; set; }
        string ValidateExpressionRemark { get; set; }
        string ValidateMessage { get; set; }

        ErrorType ValidateResult { get; set; }

        string Alias { get; set; }

    }

    /// <summary>
    /// Chooses the letter-case or width conversion applied to input.
    /// </summary>
    public enum LetterTransType
    {
        NA,
        Upper,
        Lower,
        /// <summary>全角转半角</summary>
        ToHalfAngle
    }
    public enum InputDataType
    {
        STRING,
        INT,
        NUMERIC,
        MONEY,
        YYYYMM,
        NUMBERSTRING,
        VARCHAR,
        DAIETIME,
        /// <summary>不限类型</summary>
        All
    }

    #endregion
}
