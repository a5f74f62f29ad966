/*
 * Holds no state: its constructor accepts a connection string and keeps nothing from it.
 */
namespace SlimAtt
{
    public class AttToDb
    {
        public AttToDb(string ConnStr)
        {
        }
    }
}
