namespace Temcurve
{
    /// <summary>
    /// Long-time factors of an MCCB of subtype 11 to 17 (one row), in the order btnExpression1 reads them.
    /// </summary>
    public class frmExpressionAddTPLong : frmExpressionBase
    {
        public frmExpressionAddTPLong(BreakerData brkData, int prop)
        {
            InitializeControls(brkData, "BREAKER_LONGTIME", 1, "f11", "f12", "Imin1", "Tmin1", "Tmins1", "Imax1", "Tmax1", "Tmaxs1");
        }
    }
}
