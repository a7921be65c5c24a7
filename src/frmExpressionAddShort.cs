namespace Temcurve
{
    /// <summary>
    /// Short-time factors of an MCCB of subtype 14 or 15, in the order btnExpression2 reads them. btnInverse opens it too (prop 1 for P160, 2 for P250) and reads nothing back.
    /// </summary>
    public class frmExpressionAddShort : frmExpressionBase
    {
        public frmExpressionAddShort(BreakerData brkData, int prop)
        {
            InitializeControls(brkData, "BREAKER_SHORTTIME", 1, "f21", "Imin2", "Tmins2", "Imax2", "Tmaxs2");
        }
    }
}
