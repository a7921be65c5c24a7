namespace Temcurve
{
    /// <summary>
    /// Ground-fault factors of an MCCB of subtype 12 or 13, in the order btnExpression4 reads them.
    /// </summary>
    public class frmExpressionAddTPGF : frmExpressionBase
    {
        public frmExpressionAddTPGF(BreakerData brkData, int prop)
        {
            InitializeControls(brkData, "BREAKER_GF", 1, "f41", "Imin4", "Tmin4", "Tmins4", "Imax4", "Tmax4", "Tmaxs4");
        }
    }
}
