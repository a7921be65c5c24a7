namespace Temcurve
{
    /// <summary>
    /// Short-time factors of an MCCB of subtype 11 to 13, in the order btnExpression2 reads them.
    /// </summary>
    public class frmExpressionAddTPShort : frmExpressionBase
    {
        public frmExpressionAddTPShort(BreakerData brkData, int prop)
        {
            InitializeControls(brkData, "BREAKER_SHORTTIME", 1, "f21", "Imin2", "Tmins2", "Imax2", "Tmaxs2");
        }
    }
}
