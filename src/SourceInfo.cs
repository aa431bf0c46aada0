/*
 * Pairs a Value string with a Label string; neither setter checks input.
 */
namespace SOSSData
{
    public class SourceInfo
    {
        public string Value { get; set; }
        public string Label { get; set; }
    }
}
