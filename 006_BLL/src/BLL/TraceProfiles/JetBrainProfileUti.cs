/*
 * Enabled reads the "dottrace" switch on first access and caches it in a nullable field. Start,
 * Stop and the snapshot methods have empty bodies, so calling them does nothing.
 */
namespace BLL.TraceProfiles
{
    public class JetBrainProfileUti
    {
        public static bool Enabled
        {
            get
            {
                if (enabled == null)
                {
                    enabled = Common.Utils.CommonTools.FindSwitch("dottrace");
                }
                return enabled.Value;
            }
        }

        public static void Start()
        {
        }

        public static void Stop()
        {
        }

        public static void StopAndSaveSnapShot()
        {
        }

        public static void StopAndDropSnapShot()
        {
        }

        public static void DisableCurrentThread()
        {
        }

        private static bool? enabled = null;


    }
}
