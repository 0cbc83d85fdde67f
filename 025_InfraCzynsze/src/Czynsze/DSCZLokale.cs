/*
 * Declares DSCZLokale, which has only an empty constructor and no members.
 */
namespace Czynsze {
    public class DSCZLokale {
        public DSCZLokale() {
        }
    }
}
