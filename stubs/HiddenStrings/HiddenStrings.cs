// Stand-in for the program's hidden string table. The published program keeps these strings
// encoded; this file decodes nothing and gives string.Empty for every id.
namespace fSxStKlmqHyEdGRUYu
{
    internal static class m4bpguG5abU260W8Ln
    {
        internal static string iAGT7PZUW(int id)
        {
            return string.Empty;
        }
    }
}
