///////////////////////////////////////////////////////////////////////////
// Detector.cs - Detects patterns in a scope                             //
///////////////////////////////////////////////////////////////////////////

using CSSemi;

namespace CSDetector
{
    /// <summary>
    /// Declares a detector contract: match returns a bool for one CSemiExp, and displayStr returns
    /// a string for display.
    /// </summary>
    interface IDetector
    {
        bool match(CSemiExp se);
        string displayStr();
    }
}
