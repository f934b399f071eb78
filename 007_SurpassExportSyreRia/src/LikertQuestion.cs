/*
 * Record type that adds no members to Question, holding only inherited data.
 */
namespace Surpass.Export.SyreRia;

public record LikertQuestion : Question
{
}
