/*
 * Declares an internal class with only an empty constructor.
 */
using System.Windows.Forms;
using DORLAVIO;
namespace Common.Tasks
{
    class TaskManager
    {
        public TaskManager()
        {

        }
    }
}
