public partial class CreateUser
{
    protected global::CreateUserForm CreateUserForm1;
}
