/*
 * Subclass of IObjectSelect whose init override does nothing.
 */
namespace CommonComponents
{
    public class OutItemSelect:IObjectSelect
    {
        public override void init()
        {
        }
    }
}
