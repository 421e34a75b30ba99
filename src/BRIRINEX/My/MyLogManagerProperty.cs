namespace BRIRINEX.My
{
    [System.CodeDom.Compiler.GeneratedCode("MyTemplate", "11.0.0.0")]
    internal class MyComputer : Microsoft.VisualBasic.Devices.Computer
    {

        [System.Diagnostics.DebuggerHiddenAttribute()]
        public MyComputer()
        {
        }
    }

    [Microsoft.VisualBasic.CompilerServices.StandardModule]
    sealed internal class MyLogManagerProperty
    {

        internal static BRIRINEXLogManager LogManager
        {
            [System.Diagnostics.DebuggerHiddenAttribute()]
            get
            {
                return global::BRIRINEX.BRIRINEXLogManager.Default;
            }
        }
    }
}
