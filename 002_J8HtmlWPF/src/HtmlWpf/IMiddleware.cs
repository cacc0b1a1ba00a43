namespace HtmlWpf
{
    // die Dateiliste öffnet die angeklickte Datei im Editor
    public interface IMiddleware
    {
        void insertFile(string filename);
    }

    // der Editor zeigt die geänderte Datei in der Vorschau
    public interface IsetBrowser
    {
        void setFile2Browser(string filename);
    }
}
