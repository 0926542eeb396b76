/*
 * Checks stored activation codes for several products. Each check fails on a null or empty code,
 * unscrambles it with GetOriginAC and requires the result to be exactly ACLength characters long.
 * The Duct, Advance and MEP checks further require one exact product string. RAC and RST pass
 * outright when IsXXP or IsDuct is set, before their own code is looked at.
 */
using System.Collections.Generic;
using System.Windows.Forms;

public partial class PurchasedLicense
{
   public static bool GetRAC()
   {
       if (IsXXP || IsDuct)
           return true;

       if (string.IsNullOrEmpty(RAC))
           return false;

       if (GetOriginAC(RAC).Length != ACLength)
           return false;

       return true;
   }

   public static bool GetRST()
   {
       if (IsXXP || IsDuct)
           return true;

       if (string.IsNullOrEmpty(RST))
           return false;

       if (GetOriginAC(RST).Length != ACLength)
           return false;

       return true;
   }

   public static bool GetXXP()
   {
       if (string.IsNullOrEmpty(XXP))
           return false;

       if (GetOriginAC(XXP).Length != ACLength)
           return false;

       return true;
   }

   public static bool GetDuct()
   {
       if (string.IsNullOrEmpty(Duct))
           return false;
       
       if (GetOriginAC(Duct).Length != ACLength)
           return false;

       // Both the length and the exact text must match; any other unscrambled value of the right
       // length fails.
       if (GetOriginAC(Duct) == "RacDTS2011")
           return true;
       else
           return false;
   }

   public static bool GetAdvance()
   {
       if (string.IsNullOrEmpty(Advance))
           return false;

       if (GetOriginAC(Advance).Length != ACLength)
           return false;

       if (GetOriginAC(Advance) == "RacDTSAdvance")
           return true;
       else
           return false;
   }

   public static bool GetQDrawing()
   {
       if (string.IsNullOrEmpty(QDrawing))
           return false;

       if (GetOriginAC(QDrawing).Length != ACLength)
           return false;

       return true;
   }

   public static bool GetMEP()
   {
       if (string.IsNullOrEmpty(MEP))
           return false;

       if (GetOriginAC(MEP).Length != ACLength)
           return false;

       if (GetOriginAC(MEP) == "MEPRacSA")
           return true;
       else
           return false;
   }

   /// <summary>
   /// Walks i from 0 to ACLength-1, removing the character at index ACLength-1-i whenever the input
   /// is at least 2i+2 long. With ACLength 4 and an 8-character input, indices 3, 2, 1 and 0 go in
   /// turn, leaving the last four characters. A 6-character input skips the step for i=3 and ends
   /// three long, so the callers' length check rejects it.
   /// </summary>
   public static string GetOriginAC(string mixedUp)
   {
       string str = mixedUp;
       for (int i = 0; i<ACLength; i++)
       {
           if (mixedUp.Length < i * 2 + 2)
               continue;
           str = str.Remove(ACLength-1-i, 1);
       }

       return str;
   }
}
