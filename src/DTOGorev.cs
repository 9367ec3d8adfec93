/// <summary>
/// Bir gorevin veritabanindaki satiri: EntityGorev doldurur (Gorev tablosu ve secili dildeki metinler).
/// </summary>
public class DTOGorev
{
	public int GorevID;
	public int ZincirID;
	public int ZincirSiraID;
	public int ZincirAltSiraID;
	public string GorevTipi;
	public string GorevTamamlandiMesaj;
	public string GorevParametresi1;
	public string GorevParametresi2;
	public string GorevDurum;
	public string GorevVerenNPC;
	public string GorevAdi;
	public string GorevKisaAciklama;
	public string GorevVerenAciklama;
}
