namespace Zendelia.Control
{
    /// <summary>
    /// Vissza tükrözési karakterforma
    /// </summary>
    public enum TextFormats { Normal, Shadow };  

    /// <summary>
    /// Szöveg igazítás ( left,right,center)
    /// </summary>
    public enum TextAligns { Left, Center, Right };		
} // Zendelia.Control
