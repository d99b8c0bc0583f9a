/*
 * Holds one WapNoverNVedio row's Id, Name and Content, filled by B_WapNoverNVedio.
 */
namespace EvreTix.Model {
    public class M_WapNoverNVedio {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Content { get; set; }
    }
}
