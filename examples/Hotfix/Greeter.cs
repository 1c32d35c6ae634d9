namespace Hotfix
{
    /// <summary>
    /// Greets by name.
    /// </summary>
    public class Greeter
    {
        public virtual string Greet(string rName)
        {
            return "Hello, " + rName;
        }

        public static int Add(int rLeft, int rRight)
        {
            return rLeft + rRight;
        }
    }

    /// <summary>
    /// Greets louder than its parent.
    /// </summary>
    public class LoudGreeter : Greeter
    {
        public override string Greet(string rName)
        {
            return base.Greet(rName).ToUpper() + "!";
        }
    }
}
