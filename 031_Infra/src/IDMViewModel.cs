/// <summary>
/// Contract for a view model holding entered TDane data, with Zapisz returning bool.
/// </summary>
public interface IDMViewModel<TDane>
{
    TDane DaneWprowadzone { get; set; }      
    bool Zapisz();
}
