public partial class MyClassUnity
{
    /// <summary>
    /// Starts at 0; only code within MyClassUnity's partial declarations can access it.
    /// </summary>
    private int speed;
}
