namespace PriteTia.Models
{
    /// <summary>
    /// The access mode the site gives a controller's doors (ChangeAccessMode, SetDoor); it picks the
    /// authentication profile of the doors' access points.
    /// </summary>
    public enum DNADoorMode
    {
        Card = 0,
        CardAndPin = 1,
        CardOrPin = 2,
        Pin = 3
    }
}
