namespace FMMObjects
{
    /// <summary>
    /// A person's playing data. The lite edition reads none of it; PlayingDataID tells who has it.
    /// </summary>
    public class Player
    {
    }
}
