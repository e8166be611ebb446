/*
 * Carries a status, a message string that defaults to empty, and an untyped extra object.
 */
namespace Zendelia
{
    public class Result
    {
        public ResultStat Stat;
        public string mess = "";
        public object temp;
    }
}
