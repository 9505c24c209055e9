/*
 * Two-member enum: UND is 0 and ODER is 1.
 */
namespace ESTW {
   public enum Verknuepfung {
      UND, ODER
   }
}
