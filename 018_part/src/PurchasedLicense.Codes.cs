/// <summary>
/// The stored activation codes that the Get* checks read. None is stored by default, so every
/// check refuses until a code of the right length is stored.
/// </summary>
public partial class PurchasedLicense
{
   public static string RAC;
   public static string RST;
   public static string XXP;
   public static string Duct;
   public static string Advance;
   public static string QDrawing;
   public static string MEP;

   /// <summary>Length of an activation code once unmixed; 0 until a licence sets it.</summary>
   public static int ACLength;

   public static bool IsXXP
   {
       get { return GetXXP(); }
   }

   public static bool IsDuct
   {
       get { return GetDuct(); }
   }
}
