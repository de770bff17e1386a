public class MoveTopScore : MoveShop
{
}
