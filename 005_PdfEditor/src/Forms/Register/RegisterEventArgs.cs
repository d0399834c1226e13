/*
 * Immutable carrier of the RegisterType value handed to RegisterChanged handlers.
 */
namespace PdfEditor.Forms.Register
{
    public class RegisterEventArgs
    {
        private RegisterType registerType;

        public RegisterEventArgs(RegisterType registerType)
        {
            this.registerType = registerType;
        }

        public RegisterType RegisterType
        {
            get { return registerType; }
        }
    }
}
