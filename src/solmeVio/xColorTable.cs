/*
 * The shared palette that a ColorTable hands out as CommonColorTable. No code reads a colour from it.
 */
namespace solmeVio {
    public abstract class xColorTable {
    }
}
