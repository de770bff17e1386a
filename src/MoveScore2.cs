public class MoveScore2 : MoveShop
{
}
