/*
 * Relays a requested menu state to all StateChange subscribers. SetMenuState goes through the
 * virtual OnStateChange, so subclasses can intercept it.
 */
namespace PdfEditor.BLL
{
    public class MenuStateMgr
    {
        public delegate void StateChangeEventHandler(StateType stateType);

        public event StateChangeEventHandler StateChange;

        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        public virtual void OnStateChange(StateType stateType)
        {
            if (StateChange != null)
                StateChange(stateType);
        }

        public void SetMenuState(StateType newStateType)
        {
            OnStateChange(newStateType);
        }
    }
}
