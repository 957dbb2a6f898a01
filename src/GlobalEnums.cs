public class GlobalEnums {
	
	public enum eBloodColor { Green, Purple, Orange, Red };
	
	// None: no mode chosen yet.
	public enum eGameMode { None, Tutorial };
}
