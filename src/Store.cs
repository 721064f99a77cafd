// MatchDetail.cs imports the namespace Store (left over from an in-app store plug-in the game no
// longer uses; marketLogin does the store work). Nothing in it is used, so it is declared empty.
namespace Store
{
}
