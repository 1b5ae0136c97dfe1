// Stand-in for ScintillaNET.ConfigurationManager: keeps the language name (there is no lexer, so no colouring follows from it).
namespace ScintillaNET
{
    public class ConfigurationManager
    {
        public string Language { get; set; }
    }
}
