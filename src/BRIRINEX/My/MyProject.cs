namespace BRIRINEX.My
{
    /// <summary>
    /// The parts of VB's My namespace that the program uses: the application object and the
    /// default form instances.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("MyTemplate", "11.0.0.0")]
    [Microsoft.VisualBasic.HideModuleName()]
    [Microsoft.VisualBasic.CompilerServices.StandardModule]
    sealed internal class MyProject
    {
        private static MyApplication m_Application;
        private static readonly MyForms m_Forms = new MyForms();

        internal static MyApplication Application
        {
            [System.Diagnostics.DebuggerHiddenAttribute()]
            get
            {
                if (m_Application == null)
                    m_Application = new MyApplication();

                return m_Application;
            }
        }

        internal static MyForms Forms
        {
            [System.Diagnostics.DebuggerHiddenAttribute()]
            get
            {
                return m_Forms;
            }
        }

        /// <summary>
        /// Each default instance is created on first use and then kept, so the instance touched
        /// in MyApplication_Startup is the one OnCreateMainForm makes the main form. All uses are
        /// on the UI thread.
        /// </summary>
        internal sealed class MyForms
        {
            private global::BRIRINEX.FormBRIRINEX m_FormBRIRINEX;
            private global::BRIRINEX.FormConfiguration m_FormConfiguration;

            public global::BRIRINEX.FormBRIRINEX FormBRIRINEX
            {
                [System.Diagnostics.DebuggerHiddenAttribute()]
                get
                {
                    if (m_FormBRIRINEX == null)
                        m_FormBRIRINEX = new global::BRIRINEX.FormBRIRINEX();

                    return m_FormBRIRINEX;
                }
            }

            public global::BRIRINEX.FormConfiguration FormConfiguration
            {
                [System.Diagnostics.DebuggerHiddenAttribute()]
                get
                {
                    if (m_FormConfiguration == null)
                        m_FormConfiguration = new global::BRIRINEX.FormConfiguration();

                    return m_FormConfiguration;
                }
            }
        }
    }
}
