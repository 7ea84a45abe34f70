/*
 * Stands where the code's hidden strings are decoded. By the project's rule nothing hidden is
 * decoded here: SERT hands the text back as it is given.
 */
public static class Module1
{
    public static string SERT(string text, int key) => text;
}
