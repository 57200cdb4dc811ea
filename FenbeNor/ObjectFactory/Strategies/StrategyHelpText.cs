/*
 * Holds one piece of help text for a strategy: the strategy's numeric ID, a topic and the text
 * itself, each a plain read-write property with no checks.
 */
namespace FenbeNor.ObjectFactory.Strategies
{
    public class StrategyHelpText : BaseObject
    {
        private long _StrategyID;
        public long StrategyID
        {
            get { return _StrategyID; }
            set { _StrategyID = value; }
        }
        
        private string _Topic;
        public string Topic
        {
            get { return _Topic; }
            set { _Topic = value; }
        }       
        
        private string _Text;
        public string Text
        {
            get { return _Text; }
            set { _Text = value; }

        }

        public StrategyHelpText()
        {

        }

    }
}
