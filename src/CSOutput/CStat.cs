///////////////////////////////////////////////////////////////////////////
// CSOutput.cs - Out data types for all the parsers                      //
///////////////////////////////////////////////////////////////////////////


namespace CSOutput
{
    /// <summary>
    /// Every statistic type supplies dispStr, which the display uses for labels and tooltips.
    /// </summary>
    interface CStat
    {
        string dispStr();
    }
}
