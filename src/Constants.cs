namespace BaseManager
{
   /// <summary>
   /// Const values are compiled into callers; rebuild them after changing any.
   /// </summary>
   public class Constants
   {
      public const int BASELINE_MARGIN = 50; //meters
      public const int MODEM_TIMEOUT = 10; //seconds  
      public const int MAX_DIFF_AGE = 20; //seconds from received correction, where we still think GPS is DIFF
      public const string PORT_DICO_IN = "COM2";
   }
}
