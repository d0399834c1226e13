// Stand-in for the licence module of the DORLAVIO library (not available). It always refuses: no key is
// accepted, so the program stays unregistered, with no trial days left.
namespace DORLAVIO.Reg
{
    public static class WSProductReg
    {
        /// <summary>Selects the product whose registration the other members answer for.</summary>
        public static void Init(uint keyN, uint keyD, string guid)
        {
        }

        public static void Init(uint keyN, uint keyD, string guid, int days)
        {
        }

        public static bool Registered
        {
            get { return false; }
        }

        public static bool Expired
        {
            get { return true; }
        }

        public static int DaysLeft
        {
            get { return 0; }
        }

        public static string Email
        {
            get { return string.Empty; }
        }

        public static string RegCode
        {
            get { return string.Empty; }
        }

        /// <summary>Every key is refused.</summary>
        public static bool DoRegistration(string email, string product, string regCode)
        {
            return false;
        }

        public static void DoUnregistered()
        {
        }
    }
}
