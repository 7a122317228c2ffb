// Stand-in for Prime31's namespace P31: nothing of it is called, so it is empty, and the scripts' `using P31;` lines stay.
namespace P31
{
}
