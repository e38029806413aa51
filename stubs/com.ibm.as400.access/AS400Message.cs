//-- Stand-in for com.ibm.as400.access.AS400Message, with only the members that FormMain calls:
//-- a message that a command run on the stand-in IBM i produced.
namespace com.ibm.as400.access
{
    public class AS400Message
    {
        internal const int COMPLETION = 1;
        internal const int ESCAPE = 2;

        private readonly string id;
        private readonly string text;
        private readonly int type;
        private readonly int severity;

        internal AS400Message(string id, string text, int type, int severity)
        {
            this.id = id;
            this.text = text;
            this.type = type;
            this.severity = severity;
        }

        public string getID()
        {
            return id;
        }

        public string getText()
        {
            return text;
        }

        public int getType()
        {
            return type;
        }

        public int getSeverity()
        {
            return severity;
        }
    }
}
