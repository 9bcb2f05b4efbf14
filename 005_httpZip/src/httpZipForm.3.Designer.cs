namespace httpZip
{
    using LidorSystems.IntegralUI.Lists;

    partial class httpZipForm
    {
        private void InitializeComponentPart3()
        {
        }
    }
}
