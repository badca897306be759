// Stand-in for the elblabs.Http library: Mainmeu names its namespace, but calls nothing of it.
namespace elblabs.Http
{
}
