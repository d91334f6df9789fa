// Stand-in for the Crystal Reports runtime: the print option enums JallaDex sets.
// Written from how the app calls them; the values are this stand-in's own.

namespace CrystalDecisions.Shared
{
    public enum PaperSource
    {
        Auto = 0,
        Upper = 1,
        Lower = 2,
        Manual = 3
    }

    /// <summary>
    /// DefaultPaperSize keeps the printer's paper. The others name a System.Drawing.Printing.PaperKind
    /// after the "Paper" prefix.
    /// </summary>
    public enum PaperSize
    {
        DefaultPaperSize = 0,
        PaperA4 = 1,
        PaperA5 = 2,
        PaperLetter = 3,
        PaperLegal = 4
    }
}
