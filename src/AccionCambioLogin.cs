namespace Modulo_GestionTrabajadores
{
}
