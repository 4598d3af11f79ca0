/*
 * Holds a login phone and time, and validates LoginUser input before sign-in.
 */
using FluentValidation;
using System;

namespace NORTAVEL.Model
{
    public class UserLoginModel
    {
        public string phone { get; set; }
        public DateTime datetime { get; set; }
    }

    class LoginUserValidator : AbstractValidator<LoginUser>
    {
        public LoginUserValidator()
        {
            // Length bounds are inclusive; an empty UserName fails both rules, yielding two
            // messages.
            RuleFor(x => x.UserName).NotEmpty().WithMessage("请输入手机号").Length(11, 12).WithMessage("手机号长度有误，请检查输入");
            RuleFor(x => x.Vcode).NotEmpty().WithMessage("请输入验证码");
        }
    }
}
